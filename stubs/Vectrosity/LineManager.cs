// Stand-in for Vectrosity (vector line drawing asset): LineManager, the hidden behaviour that redraws Draw3DAuto
// lines every frame and destroys timed lines (SetLine/SetRay with a time) when their time is up.
using System.Collections.Generic;
using UnityEngine;

namespace Vectrosity
{
    public class LineManager : MonoBehaviour
    {
        public readonly List<VectorLine> lines = new List<VectorLine>();
        readonly Dictionary<VectorLine, float> timeLeft = new Dictionary<VectorLine, float>();

        public void AddLine(VectorLine line, float time)
        {
            if (!lines.Contains(line)) lines.Add(line);
            if (time > 0) timeLeft[line] = time;
        }
        public void DestroyAfter(VectorLine line, float time) { timeLeft[line] = time; }
        public void RemoveLine(VectorLine line) { lines.Remove(line); timeLeft.Remove(line); }

        void Update()
        {
            float dt = Time.deltaTime;
            foreach (var line in new List<VectorLine>(timeLeft.Keys))
            {
                timeLeft[line] -= dt;
                if (timeLeft[line] <= 0) { var l = line; VectorLine.Destroy(ref l); }
            }
            if (!VectorLine.lineManagerEnabled) return;
            foreach (var line in new List<VectorLine>(lines)) if (line.isAutoDrawing) line.Draw3D();
        }
    }
}
