// An item of MyScrollView.
public class MyCellDto
{
}
