// An item of the date scroll view: the text its cell shows.
public class DateCellDto
{
    /// <summary>
    /// Shown as-is in the cell's Text; DateScrollViewIniter fills it with a number.
    /// </summary>
    public string Message;
}
