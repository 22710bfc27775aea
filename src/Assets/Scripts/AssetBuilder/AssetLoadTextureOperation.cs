/**
 * AssetLoadTextureOperation
 * ************/

using UnityEngine;

/// <summary>
/// Waits for FileHelper to report either a loaded texture or an error for one file name.
/// </summary>
public class AssetLoadTextureOperation : AssetLoadOperation
{
    protected string m_FileName;

    protected string m_Error;

    protected Texture2D m_Texture;

    public AssetLoadTextureOperation(string fileName)
    {
        m_FileName = fileName;
    }

    public string Error
    {
        get { return m_Error; }
    }

    public Texture2D Texture
    {
        get { return m_Texture; }
    }

    public override bool Update()
    {
        // Each call overwrites both fields with the helper's current answer for this file.
        m_Texture = FileHelper.Instance.GetLoadedTexture(m_FileName, out m_Error);
        if (!string.IsNullOrEmpty(m_Error))
        {
            return false;
        }

        if (m_Texture != null)
        {
            return false;
        }

        return true;
    }

    public override bool IsDone()
    {
        if (!string.IsNullOrEmpty(m_Error))
        {
            return true;
        }
        // Depends on Update having run, since only Update fills m_Texture and m_Error.
        return m_Texture != null;
    } 
}
