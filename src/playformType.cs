/// <summary>
/// Names three values with explicit integers 0, 1 and 2, so reordering members keeps each number.
/// </summary>
public enum playformType {
    google = 0,
    taptap = 1,
    haoyou = 2,
}
