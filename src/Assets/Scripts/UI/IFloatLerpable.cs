// A scroll that can be moved to a position: LerpTo takes the scroll position (0 = first item, 1 = last item).
public interface IFloatLerpable
{
    void LerpTo(float value);
}
