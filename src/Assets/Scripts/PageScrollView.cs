/*
 * Lays the children of content side by side, one screen width apart, and slides them as the
 * controller's scroll position changes. Awake collects the children and subscribes to the
 * controller, then Start applies the controller's current position once.
 */
using UnityEngine;
using System.Collections.Generic;

public class PageScrollView : MonoBehaviour
{
    public Transform content;

    [SerializeField] MyScrollPositionController scrollPositionController = default;

    private float currentPosition = 0f;
    public float CurrentPosition => currentPosition;

    [SerializeField] private List<Transform> items = new List<Transform>();

    // Use this for initialization
    void Awake()
    {
        foreach (Transform child in content)
        {
            // Children are appended after any entries already set in the inspector.
            items.Add(child);
        }
        scrollPositionController.OnUpdatePosition.AddListener(UpdatePosition);

        scrollPositionController.SetDataCount(items.Count);
    }
    private void Start()
    {
        UpdatePosition(scrollPositionController.CurrentScrollPosition);
    }

    protected virtual void UpdatePosition(float position)
    {
        currentPosition = position;

        for (var i = 0; i < items.Count; i++)
        {
            // Starting from zero pins y and z to the origin.
            var _position = Vector3.zero;
            // With orthographicSize 5 and aspect 1.6 the width is 16, so item 2 at position 0.5
            // lands at x = 1.5 × 16 = 24.
            _position.x = (i - position) * (Camera.main.orthographicSize * Camera.main.aspect * 2f);
            items[i].position = _position;
        }
    }
}
