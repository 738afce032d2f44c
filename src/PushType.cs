/// <summary>
/// Lists push kinds with fixed numeric values, leaving value 2 unused.
/// </summary>
public enum PushType{
	AD=0,Video=1,QUARORIOWall=3
}
