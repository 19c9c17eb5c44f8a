/*
 * Integer grid coordinates and the four unit directions, with up as +y and down as -y.
 */
using System;

[Serializable]
public struct Point2D
{
	// Properties.

	public int x;
	public int y;

	public static readonly Point2D left = new Point2D(-1, 0);
	public static readonly Point2D right = new Point2D(1, 0);
	public static readonly Point2D up = new Point2D(0, 1);
	public static readonly Point2D down = new Point2D(0, -1);
	public static readonly Point2D minusOne = new Point2D(-1, -1);

	// Methods.

	public Point2D(int x, int y)
	{
		this.x = x;
		this.y = y;
	}
}
