/*
 * Displays one date: UpdateContent shows the item's text, and UpdatePosition moves, scales and
 * fades the cell by its distance from the context's CellOffset. SetContext must run before
 * UpdatePosition, which reads the controller, view and spacing values from the context.
 */
using UnityEngine;
using UnityEngine.UI;

public class DateScrollViewCell : MyFancyScrollViewCell<DateCellDto, DateScrollViewContext>
{
    [SerializeField] Text message = default;
    private string _message;
    private GameObject _follower;
    private DateScrollViewContext _context;

    public override void SetContext(DateScrollViewContext context) => _context = context;

    override public void UpdateContent(DateCellDto itemData)
    {
        _message = itemData.Message;

        if (message != null)
        {
            message.text = _message;
        }
        if (_follower != null)
        {
            var position = transform.position;
            position.z = 1;
            _follower.transform.position = position;
        }
    }

    override public void UpdatePosition(float position)
    {

        // Only Vertical is handled; other directions leave transform and color as they were.
        switch (_context.scrollPositionController.directionOfRecognize)
        {
            case MyScrollPositionController.ScrollDirection.Vertical:
                var _position = _context.scrollView.transform.position;
                // Position 0.7, offset 0.5, factor 1, interval 0.2 gives a y shift of −0.2 × 5 =
                // −1 from the view.
                _position.y += -(position - _context.CellOffset) * (_context.CellFactor / _context.CellInterval);
                transform.position = _position;
                // Scale falls from 1 at the offset and stops at 0.8, so a distance of 0.1 gives
                // 0.9.
                transform.localScale = Vector3.one * Mathf.Max(1 - Mathf.Abs(position - _context.CellOffset), 0.8f);
                var color = message.color;
                // Alpha falls faster, floored at 0.5: distance 0.2 gives 0.7.
                color.a = Mathf.Max(1 - Mathf.Abs(position - _context.CellOffset) * 1.5f, 0.5f);
                message.color = color;
                break;
        }
    }
}
