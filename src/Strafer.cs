/*
 * Steers an enemy flyer built on WaypointSeeker by rebuilding its waypoint list around a target.
 * SetSpawnSource copies the spawn point's tag and, when a fleet is present, applies the fleet's
 * attack behaviour against the spawn's default target. SetBehaviour clears the waypoints and lays
 * out a pattern at the target, oriented by the forward and right axes captured in Awake, so
 * patterns keep the spawn orientation however the flyer turns later. ResetWaypoints repeats the
 * last pattern, and OnMissionEnd swaps the path for one far random point.
 */
using UnityEngine;
using System;

public class Strafer : WaypointSeeker
{

    public static int killed;
    public string targetTag = "AutoTurretTarget";
    public StrafeMode behaviour = StrafeMode.Triangular;

    public float runDistance = 200;

    protected EnemyFleet fleet;

    Transform lastTarget;
    Vector3 initialForward;
    Vector3 initialRight;
    Vector3 initialPosition;

    /// <summary>
    /// The spawn pose is captured once here; me is used only after base.Awake has run.
    /// </summary>
    public override void Awake()
    {
        base.Awake();
        initialForward = me.forward;
        initialRight = me.right;
        initialPosition = me.position;
    }

    void SetSpawnTarget(Transform t)
    {
        SetBehaviour(behaviour, t);
    }

    public void SetBehaviour(StrafeMode b, Transform t)
    {
        lastTarget = t;

        behaviour = b;
        waypoints.Clear();
        // Keeps the target's x and z but the flyer's own height, so every pattern stays at flight
        // altitude except Vertical's raised point.
        Vector3 pos = new Vector3(t.position.x, me.position.y, t.position.z);

        switch (behaviour)
        {
            case StrafeMode.Triangular:
                {
                    // Reduces to pos minus forward times runDistance times 0.125; with runDistance
                    // 200 the two side points sit 25 behind the target, 1.5 times preferredRange
                    // to either side, and the apex sits 150 ahead.
                    Vector3 reference = pos + initialForward * runDistance * (0.125f) - initialForward * runDistance * (0.25f);

                    waypoints.Add(reference + initialRight * preferredRange * 1.5f);
                    waypoints.Add(pos + initialForward * runDistance * 0.75f);
                    waypoints.Add(reference - initialRight * preferredRange * 1.5f);
                    break;
                }
            case StrafeMode.Flank:
                {
                    // Approaches from both sides 0.6 times preferredRange behind the target, then
                    // runs out 0.75 times runDistance behind it.
                    waypoints.Add(pos - initialForward * preferredRange * 0.6f - initialRight * preferredRange);
                    waypoints.Add(pos - initialForward * preferredRange * 0.6f + initialRight * preferredRange);
                    waypoints.Add(pos - initialForward * runDistance * 0.75f);
                    break;
                }
            case StrafeMode.Circular:
                {
                    // Ring of radius preferredRange visited behind, left, ahead, right;
                    // CounterCircular visits the sides in the opposite order.
                    waypoints.Add(pos - initialForward * preferredRange);
                    waypoints.Add(pos - initialRight * preferredRange);
                    waypoints.Add(pos + initialForward * preferredRange);
                    waypoints.Add(pos + initialRight * preferredRange);
                    break;
                }
            case StrafeMode.CounterCircular:
                {
                    waypoints.Add(pos - initialForward * preferredRange);
                    waypoints.Add(pos + initialRight * preferredRange);
                    waypoints.Add(pos + initialForward * preferredRange);
                    waypoints.Add(pos - initialRight * preferredRange);
                    break;
                }
            case StrafeMode.Vertical:
                {
                    // Climbs by preferredRange half a range behind the target, then dives out a
                    // full runDistance behind it.
                    waypoints.Add(pos - initialForward * preferredRange * 0.5f);
                    waypoints.Add(pos - initialForward * preferredRange * 0.5f + Vector3.up * preferredRange);
                    waypoints.Add(pos - initialForward * runDistance);
                    break;
                }
            case StrafeMode.Line:
                {
                    // Picks the lane nearer the flyer, a quarter range left or right. With
                    // preferredRange 100 and runDistance 200 the pass runs from 150 behind to 150
                    // ahead, and returns 25 further out.
                    Vector3 leftHead = pos - initialRight * preferredRange * 0.25f;
                    Vector3 rightHead = pos + initialRight * preferredRange * 0.25f;
                    if (((me.position - leftHead).sqrMagnitude) < ((me.position - rightHead).sqrMagnitude))
                    {
                        waypoints.Add(leftHead - initialForward * runDistance * 0.75f);
                        waypoints.Add(leftHead);
                        waypoints.Add(leftHead + initialForward * runDistance * 0.75f);
                        waypoints.Add(leftHead + initialForward * runDistance * 0.75f - initialRight * preferredRange * 0.25f);
                        waypoints.Add(leftHead - initialForward * runDistance * 0.75f - initialRight * preferredRange * 0.25f);
                    }
                    else
                    {
                        waypoints.Add(rightHead - initialForward * runDistance * 0.75f);
                        waypoints.Add(rightHead);
                        waypoints.Add(rightHead + initialForward * runDistance * 0.75f);
                        waypoints.Add(rightHead + initialForward * runDistance * 0.75f + initialRight * preferredRange * 0.25f);
                        waypoints.Add(rightHead - initialForward * runDistance * 0.75f + initialRight * preferredRange * 0.25f);
                    }
                    break;
                }
        }
    }

    /// <summary>
    /// Does nothing until a target has been set.
    /// </summary>
    public void ResetWaypoints()
    {
        if (lastTarget != null)
        {
            SetBehaviour(behaviour, lastTarget);
        }
    }

    /// <summary>
    /// The tag is copied whenever a SpawnPoint exists, but a behaviour is set only when both
    /// components are present.
    /// </summary>
    public void SetSpawnSource(Transform t)
    {
        SpawnPoint spawn = t.GetComponent(typeof(SpawnPoint)) as SpawnPoint;
        fleet = t.GetComponent(typeof(EnemyFleet)) as EnemyFleet;
        if (spawn != null) gameObject.tag = spawn.tag;
        if (fleet != null && spawn != null)
        {
            SetBehaviour(fleet.attackBehaviour, spawn.defaultTarget);
        }
    }

    /// <summary>
    /// The single waypoint lies 10000 from the world origin in a random direction, possibly above
    /// or below.
    /// </summary>
    public void OnMissionEnd()
    {
        waypoints.Clear();
        waypoints.Add(UnityEngine.Random.onUnitSphere * 10000f);
    }
}
