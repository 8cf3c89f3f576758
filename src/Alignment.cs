/// <summary>
/// Seven corner and edge placements, plus None as the zero default.
/// </summary>
public enum Alignment { None, LeftTop, RightTop, LeftBot, RightBot, MiddleTop, MiddleBot }
