/// <summary>
/// A bottle target: hit, scored and removed as Target is. Level 3 counts them.
/// </summary>
public class Bottle : Target {
}
