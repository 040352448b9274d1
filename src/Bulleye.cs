/// <summary>
/// A bull's-eye target: hit, scored and removed as Target is.
/// </summary>
public class Bulleye : Target {
}
