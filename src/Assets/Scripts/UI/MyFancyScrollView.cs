using System.Collections.Generic;
using UnityEngine;

// The base of the snap scroll views: keeps the item list and lays out one cell per visible item.
// The scroll position is in items (0 = first item); a cell's place runs 0..1 across the view, cellOffset being the
// place of the item at the scroll position and cellInterval the step between two cells. Cells are made from
// cellBase (a template in the scene, hidden) under the same parent.
public class MyFancyScrollView<TData, TContext> : MonoBehaviour where TContext : class
{
    [SerializeField, Range(float.Epsilon, 1f)] protected float cellInterval = 0.25f;
    [SerializeField, Range(0f, 1f)] protected float cellOffset = 0.5f;
    [SerializeField] protected bool loop;
    [SerializeField] protected GameObject cellBase;

    protected readonly List<MyFancyScrollViewCell<TData, TContext>> cells = new List<MyFancyScrollViewCell<TData, TContext>>();
    protected List<TData> cellData = new List<TData>();
    protected TContext context;
    protected float currentPosition;

    // 選択中のセルのインデックス (-1: none)
    public int SelectedIndex { get; set; }

    protected virtual void Awake()
    {
        cellBase.SetActive(false);
    }

    protected void SetContext(TContext context)
    {
        this.context = context;
        foreach (var cell in cells)
        {
            cell.SetContext(context);
        }
    }

    public void UpdateData(List<TData> items)
    {
        cellData = items;
        UpdatePosition(currentPosition);
    }

    public void UpdatePosition(float position)
    {
        currentPosition = position;

        var visibleMinPosition = position - cellOffset / cellInterval;
        var firstCellPosition = (Mathf.CeilToInt(visibleMinPosition) - visibleMinPosition) * cellInterval;
        var dataStartIndex = Mathf.CeilToInt(visibleMinPosition);

        var count = 0;
        for (var cellPosition = firstCellPosition; cellPosition <= 1f; cellPosition += cellInterval, count++)
        {
            if (count >= cells.Count)
            {
                cells.Add(CreateCell());
            }
            var cell = cells[count];
            var dataIndex = dataStartIndex + count;
            if (loop && cellData.Count > 0)
            {
                dataIndex = (dataIndex % cellData.Count + cellData.Count) % cellData.Count;
            }
            var visible = dataIndex >= 0 && dataIndex < cellData.Count;
            cell.gameObject.SetActive(visible);
            if (visible)
            {
                cell.DataIndex = dataIndex;
                cell.UpdateContent(cellData[dataIndex]);
                cell.UpdatePosition(cellPosition);
            }
        }
        for (; count < cells.Count; count++)
        {
            cells[count].gameObject.SetActive(false);
        }
    }

    MyFancyScrollViewCell<TData, TContext> CreateCell()
    {
        var cellObject = Instantiate(cellBase, cellBase.transform.parent);
        var cell = cellObject.GetComponent<MyFancyScrollViewCell<TData, TContext>>();
        cell.SetContext(context);
        return cell;
    }
}
