/*
 * Builds the shared context for date cells and ties the date scroll view to its position
 * controller. Awake fills one context from the inherited cellOffset and cellInterval, the local
 * cellFactor, the controller and the view. It then registers it with the base and subscribes to
 * the controller's position and selection events. UpdateData also passes the item count to the
 * controller, which bounds scrolling to the list.
 */
using UnityEngine;
using System;

public class DateScrollViewContext
{
    public Action<DateScrollViewCell> OnPressedCell = default; // セルが押された際の通知先

    // MyScrollPositionController
    public int SelectedIndex;    // 選択中のセルのインデックス
    public float CellOffset = 0; // スクロール全体のオフセット値

    // ComponentSizeSync
    public float CellInterval; // セル同士の間隔
    /// <summary>
    /// Cells multiply position by this and divide by CellInterval, so it sets world distance per
    /// cell.
    /// </summary>
    public float CellFactor;

    public MyScrollPositionController scrollPositionController;

    public DateScrollView scrollView;
}

// The date scroll view: lays out DateScrollViewCells (cellFactor apart in the world) as its position controller scrolls.
public class DateScrollView : MyFancyScrollView<DateCellDto, DateScrollViewContext>
{
    [SerializeField] MyScrollPositionController scrollPositionController = default;
    [SerializeField] float cellFactor = 1f;

    protected override void Awake()
    {
        base.Awake();
        var context = new DateScrollViewContext();
        context.CellOffset = cellOffset;
        context.CellInterval = cellInterval;
        context.CellFactor = cellFactor;
        context.scrollPositionController = scrollPositionController;
        context.scrollView = this;
        SetContext(context);
        scrollPositionController.OnUpdatePosition.AddListener(UpdatePosition);
        scrollPositionController.OnItemSelected.AddListener(OnItemSelected);
    }

    /// <summary>
    /// Declared with new, so a call through a base-typed reference skips SetDataCount.
    /// </summary>
    public new void UpdateData(System.Collections.Generic.List<DateCellDto> items)
    {
        base.UpdateData(items);
        scrollPositionController.SetDataCount(items.Count);
    }

    /// <summary>
    /// Writes the index to both the view and the shared context so cells see the selection.
    /// </summary>
    void OnItemSelected(int index)
    {
        SelectedIndex = index;
        context.SelectedIndex = index;
    }
}
