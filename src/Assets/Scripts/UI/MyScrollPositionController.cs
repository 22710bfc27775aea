/*
 * Drives a scroll position, kept from 0 to 1, across a fixed number of evenly spaced item stops.
 * SetDataCount builds the stops and must run before ScrollTo or GetLoopPosition read them.
 * ScrollTo2 snaps the current value to the nearest stop, adds an offset and passes the resulting
 * index to ScrollTo. ScrollTo records the index, fires OnItemSelected and restarts a single
 * DoSpring coroutine. DoSpring animates the sibling MyScrollRect and writes ScrollValue as it
 * goes, so CurrentScrollPosition reports the animated value. In Loop mode the animation takes the
 * shorter way round the 0–1 circle before settling on the chosen stop.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class MyScrollPositionController : UIBehaviour
{
    public ScrollDirection directionOfRecognize;
    public MovementType movementType;
    public UpdatePositionEvent OnUpdatePosition;
    public ItemSelectedEvent OnItemSelected;
    /// <summary>
    /// Holds the position from 0 to 1. Only DoSpring assigns it, so it reads 0 until the first
    /// animation runs.
    /// </summary>
    private float ScrollValue;
    private int currentIndex;
    /// <summary>
    /// Stays null until SetDataCount runs, so ScrollTo and GetLoopPosition depend on that call
    /// coming first.
    /// </summary>
    private float[] itemPositions;
    /// <summary>
    /// Handle of the running DoSpring, kept so ScrollTo can stop it before starting another.
    /// </summary>
    private Coroutine spring;

    public float CurrentScrollPosition
    {
        get { return ScrollValue; }
    }

    public int DataCount { get; private set; }

    /// <summary>
    /// 设定滚动条数量
    /// 调用GetLoopPosition，可以直接获得需要的位置
    /// 调用ScrollTo() 将滚动条滚到具体某条cell上
    /// </summary>
    /// <param name="count"></param>
    public void SetDataCount(int count)
    {
        // 滚动条需要滚动的路上
        DataCount = count;

        // 滚动条的所有的可能位置的列表
        itemPositions = new float[count];
        for (int i = 0; i < count; i++)
        {
            // Stops are spaced 1/(count-1) apart: count 5 gives 0, 0.25, 0.5, 0.75, 1. A single
            // item sits at 0, and count 0 leaves the array empty.
            itemPositions[i] = count > 1 ? (1f / (count - 1)) * i : 0f;
        }
    }

    public void ScrollTo2(float dir, float duration)
    {
        // 当前滚动条的数值
        var realVal = CurrentScrollPosition;

        // 最近的位置
        var nearVal = GetNearScrollPosition(realVal, movementType == MovementType.Loop);

        // 将新的需求加到这里，变成新的滚动的值
        nearVal = Mathf.Clamp01(nearVal + dir);

        // dir is measured in units from 0 to 1, so one stop is 1/(DataCount-1). For example, with
        // DataCount 5 a position of 0.3 snaps to 0.25, dir 0.25 makes 0.5, and 0.5 × 4 rounds to
        // index 2.
        ScrollTo(Mathf.RoundToInt(nearVal * (DataCount - 1)), duration);
    }

    public void ScrollTo(int index, float duration)
    {
        // An out-of-range index returns at once. Nothing moves and OnItemSelected does not fire.
        if (index < 0 || index > itemPositions.Length - 1)
        {
            return;
        }

        currentIndex = index;

        if (OnItemSelected != null)
        {
            OnItemSelected.Invoke(index);
        }

        // Only one spring runs at a time. A new request stops the old one partway and starts from
        // whatever ScrollValue it had reached.
        if (spring != null)
        {
            StopCoroutine(spring);
        }
        spring = StartCoroutine(DoSpring(
            GetComponent<MyScrollRect>(),
            transform as RectTransform,
            ScrollValue, 
            itemPositions[index], 
            duration, 
            movementType == MovementType.Loop));
    }

    public float GetLoopPosition(float val, int steps)
    {
        // 如果需要滚动的距离 < 总的路上的距离
        if (Mathf.Abs(steps) < itemPositions.Length)
        {
            // The result is neither clamped nor wrapped: with 5 stops, val 0.75 and steps 2 give
            // 1.25.
            return val + (1f / (itemPositions.Length - 1)) * steps;
        }

        // A step count whose size is at least the number of stops yields 0.
        return 0;
    }

    private float GetNearScrollPosition(float pos, bool repeat)
    {
        var step = 1f / (DataCount - 1);

        // Rounds to the nearest multiple of step, then clamps. With step 0.25, 0.3 becomes 0.25
        // and 0.9 becomes 1.
        pos = Mathf.Clamp01((float)Math.Round(pos / step) * step);

        return pos;
    }

    // 现在明确这个函数是，计算出需要的移动的路径
    IEnumerator DoSpring(IFloatLerpable target, RectTransform content, float value, float newValue, float duration, bool repeat)
    {
        if (repeat)
        {
            // 设置循环之后，取差值
            var positiveDistance = Mathf.Abs(newValue - value);
            // Loop mode treats the range 0 to 1 as a circle, so going the other way round covers 1
            // minus the direct distance.
            var reverseDistance = 1 - positiveDistance;
            var distance = Mathf.Min(positiveDistance, reverseDistance);

            // Example: moving from 0.9 to 0.1 gives a direct distance of 0.8 and a reverse
            // distance of 0.2, so distance is 0.2. The difference is negative and the direct way
            // is longer, so direction is +1 and the content moves 0.2 of its size forward across
            // the wrap.
            var sourcePos = content.anchoredPosition;

            // 计算方向（正方向与反方向）
            var direction = (newValue - value > 0 && positiveDistance < reverseDistance) ||
                       (newValue - value < 0 && positiveDistance > reverseDistance)
                ? 1
                : -1;

            // 设置最终的结果
            var targetPos = sourcePos + distance * direction * (directionOfRecognize == ScrollDirection.Vertical
                ? new Vector2(0, content.rect.height)
                : new Vector2(-content.rect.width, 0));

            // In vertical mode the content's y moves by distance × height; in horizontal mode its
            // x moves by distance × -width. A full unit therefore shifts the content by its own
            // size.
            GetComponent<MyScrollRect>().OverrideTo(content, sourcePos, targetPos, 0f);

            // 等待这个滚动指定的持续时间
            yield return new WaitForSeconds(duration);

            if (distance < (positiveDistance < reverseDistance ? positiveDistance : reverseDistance))
            {
                yield break;
            }
            
            // After the wait and one more frame, the value is eased from wherever it now is to the
            // stop selected through currentIndex.
            yield return 0;

            var start = CurrentScrollPosition;
            newValue = itemPositions[currentIndex];

            for (var time = 0f; time < duration; time += Time.deltaTime)
            {
                // The assignment inside the call keeps ScrollValue, and so CurrentScrollPosition,
                // equal to the last value sent to the target.
                target.LerpTo(ScrollValue = Mathf.SmoothStep(start, newValue, time / duration));
                yield return 0;
            }
            // The frame loop ends before time reaches duration, so this lands exactly on the stop.
            // A duration of 0 skips the loop and snaps at once.
            target.LerpTo(ScrollValue = newValue);
        }
        else
        {
            // Eases straight from value to newValue. The small tolerance ends the loop just short
            // of duration, so the snap below supplies the last value.
            for (var time = 0f; time < duration - 0.0001f; time += Time.deltaTime)
            {
                target.LerpTo(ScrollValue = Mathf.SmoothStep(value, newValue, time / duration));
                yield return 0;
            }
            target.LerpTo(ScrollValue = newValue);
        }
    }

    /// <summary>
    /// Picks the axis and sign DoSpring uses to offset the content in Loop mode.
    /// </summary>
    public enum ScrollDirection
    {
        Horizontal = 0,
        Vertical = 1
    }

    /// <summary>
    /// Loop selects the wrap-around path in DoSpring; any other value eases straight between
    /// positions.
    /// </summary>
    public enum MovementType
    {
        Loop = 0,
        Elastic = 1
    }

    /// <summary>
    /// Unity needs concrete, non-generic UnityEvent subclasses to serialise these events in the
    /// Inspector.
    /// </summary>
    [Serializable]
    public class UpdatePositionEvent : UnityEngine.Events.UnityEvent<float> { }

    [Serializable]
    public class ItemSelectedEvent : UnityEngine.Events.UnityEvent<int> { }
}
