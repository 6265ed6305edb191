/// <summary>
/// Studio slots project0 to project6, then empty at 7.
/// </summary>
public enum StudioType
{
    project0,
    project1,
    project2,
    project3,
    project4,
    project5,
    project6,
    empty
}
