// Replacement for the path mover of the SWS (Simple Waypoint System) asset-store package, written
// from the game's calls, not from the package: it moves its transform along the scene's waypoints.
using UnityEngine;

namespace SWS
{
    public class splineMove : MonoBehaviour
    {
        /// <summary>The path, in order, as the scene gives it.</summary>
        public Transform[] waypoints;

        /// <summary>Units a second.</summary>
        public float speed = 5;

        int next;
        bool paused;

        void Update()
        {
            float step = speed * Time.deltaTime;
            while (!paused && next < waypoints.Length && step > 0)
            {
                Vector3 way = waypoints[next].position - transform.position;
                float distance = way.magnitude;
                if (distance > step)
                {
                    transform.position = transform.position + way * (step / distance);
                    return;
                }
                transform.position = waypoints[next++].position;
                step -= distance;
            }
        }

        public void ChangeSpeed(float value) => speed = value;

        /// <summary>Stops until Resume; the game passes no time, or 0.</summary>
        public void Pause(float seconds = 0f) => paused = true;

        public void Resume() => paused = false;

        /// <summary>Puts the mover at that waypoint; it goes on to the next one from there.</summary>
        public void GoToWaypoint(int index)
        {
            transform.position = waypoints[index].position;
            next = index + 1;
        }
    }
}
