using LuaInterface;

// A LuaState set up in stages, one per Init() call (SimpleLuaClient runs one per frame), until m_Counter_Init is 4.
public class SimpleLuaState : LuaState
{
	public int m_Counter_Init = 0;

	public SimpleLuaState() : base(true)
	{
	}

	public void Init()
	{
		if (m_Counter_Init < 4)
		{
			InitStage(m_Counter_Init);
			m_Counter_Init++;
		}
	}
}
