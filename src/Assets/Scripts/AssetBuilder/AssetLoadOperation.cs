/**
 * AssetLoadOperation
 * ************/

using UnityEngine;
using System.Collections;

/// <summary>
/// Base for polled loads: the owner ticks Update, which returns true while more ticks are needed,
/// and IsDone reports the end state.
/// </summary>
public abstract class AssetLoadOperation : IEnumerator
{
    public abstract bool Update();

    public abstract bool IsDone();

    #region Implementation of IEnumerator

    public object Current {
        get { return null; }
    }

    /// <summary>
    /// Lets a coroutine yield on the operation; it polls IsDone only and never calls Update.
    /// </summary>
    public bool MoveNext() {
        return !IsDone();
    }

    public void Reset() {
    }

    #endregion
}
