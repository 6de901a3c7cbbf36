/// <summary>Settings of additional properties passed to the user and department repositories (callers pass none).</summary>
public class ESAddPropSettings
{
}
