/// <summary>
/// Plain mutable record of an integer revision, a pinned flag and three strings that start empty
/// rather than null.
/// </summary>
internal class Memo
{
  public int Revision;
  public bool IsPinned;
  public string Title = "";
  public string Summary = "";
  public string Author = "";
}
