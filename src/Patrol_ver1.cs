/// <summary>
/// An empty subclass: it walks the waypoint loop exactly as Patrol does.
/// </summary>
public class Patrol_ver1 : Patrol
{
}
