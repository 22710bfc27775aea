// What MyScrollView's cells share (nothing of their own yet: MyScrollView lays out plain cells).
public class MyScrollViewContext
{
}
