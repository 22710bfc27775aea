using UnityEngine;
using System;

public class DateScrollViewContext
{
    public Action<DateScrollViewCell> OnPressedCell = default; // セルが押された際の通知先

    // MyScrollPositionController
    public int SelectedIndex;    // 選択中のセルのインデックス
    public float CellOffset = 0; // スクロール全体のオフセット値

    // ComponentSizeSync
    public float CellInterval; // セル同士の間隔
    public float CellFactor;

    public MyScrollPositionController scrollPositionController;

    public DateScrollView scrollView;
}
