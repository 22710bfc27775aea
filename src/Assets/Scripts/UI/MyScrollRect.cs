using System.Collections;
using UnityEngine;
using UnityEngine.UI;

// The scroll rect under a MyScrollPositionController (on the same object): LerpTo moves the content to a scroll
// position (0 = the first item in view, 1 = the last) and tells the controller's OnUpdatePosition listeners where
// the scroll is, in items; OverrideTo moves a content from one place to another over a duration.
public class MyScrollRect : ScrollRect, IFloatLerpable
{
    public void LerpTo(float value)
    {
        var controller = GetComponent<MyScrollPositionController>();
        var view = viewport != null ? viewport : transform as RectTransform;
        var range = content.rect.size - view.rect.size;
        var position = content.anchoredPosition;

        if (controller.directionOfRecognize == MyScrollPositionController.ScrollDirection.Vertical)
        {
            verticalNormalizedPosition = 1 - value;
            position.y = value * range.y;
        }
        else
        {
            horizontalNormalizedPosition = value;
            position.x = -value * range.x;
        }
        SetContentAnchoredPosition(position);

        controller.OnUpdatePosition.Invoke(value * (controller.DataCount - 1));
    }

    public void OverrideTo(RectTransform target, Vector2 from, Vector2 to, float duration)
    {
        StartCoroutine(MoveTo(target, from, to, duration));
    }

    IEnumerator MoveTo(RectTransform target, Vector2 from, Vector2 to, float duration)
    {
        for (var time = 0f; time < duration; time += Time.deltaTime)
        {
            target.anchoredPosition = Vector2.Lerp(from, to, time / duration);
            yield return null;
        }
        target.anchoredPosition = to;
    }
}
