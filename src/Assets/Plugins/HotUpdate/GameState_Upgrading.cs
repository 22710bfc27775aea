/*
 * Defines the load stages and a static callback through which stage changes are reported.
 */
using System;

// 加载阶段
public enum LoadState
{
    CheckingVersion,
    UpdatingAssets,
    LoadingAssets,
    Done,
}

// 升级状态：界面设置 changstat 以获知更新进入的阶段
public class GameState_Upgrading
{
    public static Action<LoadState> changstat;
}
