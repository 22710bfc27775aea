/*
 * Runs one AssetUpdateOperation per manifest name and reports them as a single operation with
 * combined progress, error and message. Start only queues the child operations in a pending list.
 * Each later Update advances the running children, sorts each one into a finished or failed list,
 * and starts pending ones while fewer than MaxIntercurrentCount are running. Children move between
 * four linked lists by relinking their nodes, so each child sits in exactly one list at a time.
 * Update returns false, and IsDone turns true, on a stop request, on an early stop after a
 * failure, or when nothing is pending or running.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.Networking;

namespace Zenlarel
{
    public class AssetMultiUpdateOperation : AssetLoadOperation
    {
        public delegate void OnChange(float progress);
        public OnChange onChange;
        /// <summary>
        /// Its count is the divisor for combined progress, so each manifest weighs the same share
        /// of the total.
        /// </summary>
        private List<string> m_ManifestNames = new List<string>();

        private string m_Error;
        private string m_Message;

        protected bool m_KeepAlive;
        

        protected float m_Progress;         // 进度

        protected string m_TemporaryPath;   // 临时文件夹
        protected string m_InstallPath;     // 资源解压文件文件夹

        /// <summary>
        /// Indexed in step with the manifest names in Start, so it needs at least as many entries
        /// as there are names.
        /// </summary>
        protected List<string> m_ResourcePaths;
        

        /// <summary>
        /// Start fills this list. Update moves nodes from here to running, then to finished or
        /// failed, and never back.
        /// </summary>
        private LinkedList<AssetUpdateOperation> m_PendingList = new LinkedList<AssetUpdateOperation>();
        private LinkedList<AssetUpdateOperation> m_RunningList = new LinkedList<AssetUpdateOperation>();
        private LinkedList<AssetUpdateOperation> m_FinishedList = new LinkedList<AssetUpdateOperation>();
        private LinkedList<AssetUpdateOperation> m_FailedList = new LinkedList<AssetUpdateOperation>();

        private bool m_EarlyStop;
        private string m_Url;
        private bool m_ShouldStop;

        /// <summary>
        /// With the default of 1, manifests are updated one after another. Update reads the value
        /// on each call, so a change applies from the next tick.
        /// </summary>
        protected int m_MaxIntercurrentCount = 1;
        public AssetMultiUpdateOperation(string[] manifestNames, string url, string temporaryPath, string installPath, List<string> resourcePaths, bool earlyStop = true)
        {
            for (int i = 0; i < manifestNames.Length; i ++)
            {
                m_ManifestNames.Add(manifestNames[i]);
            }
            m_EarlyStop = earlyStop;
            m_Url = url;
            m_TemporaryPath = temporaryPath;
            m_InstallPath = installPath;
            m_ResourcePaths = resourcePaths;
        }

        public string Error
        {
            get { return m_Error; }
        }

        public string Message
        {
            get { return m_Message; }
        }

        public int MaxIntercurrentCount
        {
            set { m_MaxIntercurrentCount = value; }
            get { return m_MaxIntercurrentCount; }
        }

        // 保障机制，即使失败也会循环
        public bool KeepAlive
        {
            get { return m_KeepAlive; }
            // Copied into each child only in Start, so it has to be set before Start to affect
            // them.
            set { m_KeepAlive = value; }
        }


        public float Progress
        {
            get { return m_Progress; }
        }


        /// <summary>
        /// Only creates and queues the children; nothing downloads until the first Update starts
        /// them. Both child paths come from the same name, e.g. "base" gives
        /// manifest_version/base.json and manifest/base.json.
        /// </summary>
        public void Start()
        {
            string manifestName = null;
            for (int i = 0; i < m_ManifestNames.Count; ++i)
            {
                manifestName = m_ManifestNames[i];
                var manifestOp = new AssetUpdateOperation
                    ("manifest_version/" + manifestName + ".json", "manifest/" + manifestName + ".json", m_Url,
                        m_TemporaryPath, m_InstallPath, m_ResourcePaths[i]);
                manifestOp.KeepAlive = m_KeepAlive;
                m_PendingList.AddLast(manifestOp);
            }
        }

        /// <summary>
        /// Has to be called every tick after Start; it returns true while work remains.
        /// </summary>
        public override bool Update()
        {
            LinkedListNode<AssetUpdateOperation> itr = null;
            LinkedListNode<AssetUpdateOperation> itrNext = null;
            AssetUpdateOperation op = null;

            // count progress to substract
            var progress = m_FinishedList.Count * 1f / m_ManifestNames.Count;
            // first update all operation in m_RunningList
            // calculate progress and collect op to remove
            if (m_ShouldStop)
            {
                // RequestStop only sets a flag. The running children are told to stop here, on the
                // next Update.
                RequestStopInternal();
                m_Error = "Stop";
                return false;
            }
            itr = m_RunningList.First;
            while (itr != null)
            {
                // Taken before the node may be relinked, because removing a node from its list
                // clears its Next link.
                itrNext = itr.Next;
                op = itr.Value;
                if (op != null)
                {
                    op.Update();
                    // A child's progress is added before it is moved, so one finishing this tick
                    // still counts fully. Example with 4 manifests, 1 already finished and the
                    // running one at 0.5: 1/4 + 0.5/4 = 0.375. Failed children add nothing after
                    // this tick.
                    progress += op.Progress / m_ManifestNames.Count;

                    if (!string.IsNullOrEmpty(op.Error))
                    {
                        // A non-empty Error counts as failure even if the child also reports done,
                        // since this check comes first.
                        itr.List.Remove(itr);
                        m_FailedList.AddLast(itr);
                    }
                    else if (op.IsDone())
                    {
                        itr.List.Remove(itr);
                        m_FinishedList.AddLast(itr);
                    }
                }

                itr = itrNext;
            }

            // start operation according to count and available maxloadcount limit
            int currCount = m_RunningList.Count;
            itr = m_PendingList.First;
            while (currCount < m_MaxIntercurrentCount && itr != null)
            {
                ++currCount;
                itrNext = itr.Next;
                op = itr.Value;
                if (op != null)
                {
                    // Children started here are first updated on the next call, because the
                    // running pass above has already finished.
                    op.Start();
                    itr.List.Remove(itr);
                    m_RunningList.AddLast(itr);
                }

                itr = itrNext;
            }
            m_Progress = progress;
            if (onChange != null)
            {
                onChange(Progress);
            }
            // With early stop, a failure halts the remaining running children and reports the
            // first failed child's error; pending ones are never started.
            if (m_EarlyStop && m_FailedList.Count > 0)
            {
                RequestStopInternal();
                m_Error = FindError();
                return false;
            }
            // Without early stop the batch runs to the end. Error then holds the first failure, if
            // any, while Message joins the finished children's messages.
            if (m_PendingList.Count <= 0 && m_RunningList.Count <= 0)
            {
                m_Message = FindMessage();
                m_Error = FindError();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Uses the same conditions under which Update returns false, so callers can poll either.
        /// </summary>
        public override bool IsDone()
        {
            if ( m_ShouldStop ||
                (m_EarlyStop && m_FailedList.Count > 0) ||
                (m_PendingList.Count <= 0 && m_RunningList.Count <= 0) )
            {
                return true;
            }
            return false;
        }

        public void RequestStop()
        {
            m_ShouldStop = true;
        }

        /// <summary>
        /// True as soon as any running child reports that it is downloading.
        /// </summary>
        public bool IsDownloading()
        {
            AssetUpdateOperation op = null;
            LinkedListNode<AssetUpdateOperation> itr = m_RunningList.First;
            LinkedListNode<AssetUpdateOperation> itrNext = null;
            while (itr != null)
            {
                itrNext = itr.Next;
                op = itr.Value;
                if (op != null && op.IsDownloading())
                {
                    return true;
                }

                itr = itrNext;
            }

            return false;
        }

        /// <summary>
        /// Sum of the running children's speeds; finished, failed and pending ones add nothing.
        /// </summary>
        public float DownloadSpeed
        {
            get
            {
                AssetUpdateOperation op = null;
                LinkedListNode<AssetUpdateOperation> itr = m_RunningList.First;
                LinkedListNode<AssetUpdateOperation> itrNext = null;
                float speed = 0.0f;
                while (itr != null)
                {
                    itrNext = itr.Next;
                    op = itr.Value;
                    if (op != null)
                    {
                        speed += op.DownloadSpeed;
                    }

                    itr = itrNext;
                }

                return speed;
            }
        }

        private void RequestStopInternal()
        {
            AssetUpdateOperation op = null;
            LinkedListNode<AssetUpdateOperation> itr = m_RunningList.First;
            LinkedListNode<AssetUpdateOperation> itrNext = null;
            while (itr != null)
            {
                itrNext = itr.Next;
                op = itr.Value;
                if (op != null)
                {
                    op.RequestStop();
                }

                itr = itrNext;
            }
        }

        /// <summary>
        /// Returns the Error of the first child in the failed list, or null when none failed.
        /// </summary>
        private string FindError()
        {
            AssetUpdateOperation op = null;
            LinkedListNode<AssetUpdateOperation> itr = m_FailedList.First;
            LinkedListNode<AssetUpdateOperation> itrNext = null;
            while (itr != null)
            {
                itrNext = itr.Next;
                op = itr.Value;
                return op.Error;
            }
            return null;
        }

        /// <summary>
        /// Each finished child's Message is followed by a newline, e.g. two children give "A\nB\n".
        /// The builder is taken from and returned to StringBuilderCache.
        /// </summary>
        private string FindMessage()
        {
            StringBuilder sb = StringBuilderCache.Acquire(16);
            AssetUpdateOperation op = null;
            LinkedListNode<AssetUpdateOperation> itr = m_FinishedList.First;
            LinkedListNode<AssetUpdateOperation> itrNext = null;
            while (itr != null)
            {
                itrNext = itr.Next;
                op = itr.Value;
                sb.Append(op.Message);
                sb.Append("\n");
                itr = itrNext;
            }
            return StringBuilderCache.GetStringAndRelease(sb);
        }
    }
}
