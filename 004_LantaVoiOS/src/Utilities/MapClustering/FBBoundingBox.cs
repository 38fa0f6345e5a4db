namespace LantaVo.iOS.Utilities.MapClustering
{
	/// <summary>
	/// Map bounds in degrees, with x as longitude and y as latitude.
	/// </summary>
	public struct FBBoundingBox
	{
		public double x0; //West
		public double y0; //South
		public double xf; //East
		public double yf; //North
	}
}
