namespace EvdaFen.Imaging
{
	/// <summary>
	/// Receives an image's size once a decoder has read its header.
	/// </summary>
	public delegate void OnHeaderReady(int width, int height);
}
