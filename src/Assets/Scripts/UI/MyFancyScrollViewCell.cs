using UnityEngine;

// A cell of a MyFancyScrollView: gets the view's context, the item it shows and its place in the view
// (0..1 across the view, the view's cellOffset being the selected place).
public class MyFancyScrollViewCell<TData, TContext> : MonoBehaviour where TContext : class
{
    public int DataIndex { get; set; }

    public virtual void SetContext(TContext context)
    {
    }

    public virtual void UpdateContent(TData itemData)
    {
    }

    public virtual void UpdatePosition(float position)
    {
    }
}
