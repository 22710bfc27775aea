/*
 * Turns an inclusive integer range into one text cell per number and hands the list to the date
 * scroll view; Start uses the inspector range.
 */
using System.Collections.Generic;
using UnityEngine;

public class DateScrollViewIniter : MonoBehaviour
{
    [SerializeField] DateScrollView scrollView;

    public int rangeStart;
    public int rangeEnd;

    // Start is called before the first frame update
    void Start()
    {
        UpdateData(rangeStart, rangeEnd);

    }
    public void UpdateData(int start, int end)
    {
        rangeStart = start;
        rangeEnd = end;
        var items = new List<DateCellDto>();

        // Stepping by −1 when start exceeds end keeps the range inclusive either way: 3 to 1 gives
        // "3","2","1", and equal bounds give one cell.
        var step = start <= end ? 1 : -1;
        for (var i = start; step > 0 ? i <= end : i >= end; i += step)
        {
            var item = new DateCellDto();
            item.Message = i.ToString();
            items.Add(item);
        }
        scrollView.UpdateData(items);
    }
}
