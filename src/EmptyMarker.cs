/// <summary>
/// An internal stateless class whose only constructor returns immediately without doing any work.
/// </summary>
internal class EmptyMarker
{
	public EmptyMarker()
	{
		return;
	}
}
