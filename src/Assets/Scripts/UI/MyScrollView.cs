/*
 * A scroll view over MyCellDto items whose data refresh also clears the selection. The
 * inserted-cell methods return fixed values.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class MyScrollView : MyFancyScrollView<MyCellDto, MyScrollViewContext>
{
    /// <summary>
    /// 更新数据列表
    /// </summary>
    /// <param name="items">数据列表</param>
    new public virtual void UpdateData(List<MyCellDto> items)
    {
        base.UpdateData(items);

        // -1 matches no item. The reset happens only when the call is made through a MyScrollView
        // reference, because `new` hides the base method rather than overriding it.
        SelectedIndex = -1;
    }

    public GameObject AddInsertedCell(float position)
    {
        return null;
    }

    public bool RemoveInsertedCell(GameObject cell)
    {
        return true;
    }
}
