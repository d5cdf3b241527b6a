/*
 * Two callback shapes: one receives a float time, the other takes no arguments.
 */
namespace com.fentavan
{
	public delegate void Tick(float time);
	public delegate void TimerComplete();
}
