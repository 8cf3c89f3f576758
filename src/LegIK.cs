/*
 * Two enums: leg cycle phases numbered 0 to 3, and motion kinds.
 */
using UnityEngine;

public enum LegCyclePhase { Stance = 0, Lift = 1, Flight = 2, Land = 3 }

[System.Serializable]
public enum MotionType { WalkCycle, Grounded }
