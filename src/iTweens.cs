using UnityEngine;

/// <summary>
/// The tween helper every scene holds (iTweens ITween = new iTweens();). Each call finds its object
/// by name and hands the move to iTween; when the tween ends, oncomplete is sent to target, and an
/// empty oncomplete sends nothing. Moves work in local space and keep the object's z.
/// </summary>
public class iTweens
{
	public void Moves(string name, float x, float y, float time, float delay, iTween.EaseType ease, string oncomplete, GameObject target)
	{
		iTween.MoveTo(GameObject.Find(name), iTween.Hash("x", x, "y", y, "time", time, "delay", delay, "islocal", true, "easetype", ease, "oncomplete", oncomplete, "oncompletetarget", target));
	}
	public void MovesSpeed(string name, float x, float y, float speed, float delay, iTween.EaseType ease, string oncomplete, GameObject target)
	{
		iTween.MoveTo(GameObject.Find(name), iTween.Hash("x", x, "y", y, "speed", speed, "delay", delay, "islocal", true, "easetype", ease, "oncomplete", oncomplete, "oncompletetarget", target));
	}
	/// <summary>Fades the alpha of the object's sprite material.</summary>
	public void FadeSlow(string name, float alpha, float time, float delay, iTween.EaseType ease, string oncomplete, GameObject target)
	{
		iTween.FadeTo(GameObject.Find(name), iTween.Hash("alpha", alpha, "time", time, "delay", delay, "easetype", ease, "oncomplete", oncomplete, "oncompletetarget", target));
	}
	public void Rotations(string name, float z, float time, float delay, iTween.EaseType ease, string oncomplete, GameObject target)
	{
		iTween.RotateTo(GameObject.Find(name), iTween.Hash("z", z, "time", time, "delay", delay, "islocal", true, "easetype", ease, "oncomplete", oncomplete, "oncompletetarget", target));
	}
	public void Scales(string name, float x, float y, float time, float delay, iTween.EaseType ease, string oncomplete, GameObject target)
	{
		iTween.ScaleTo(GameObject.Find(name), iTween.Hash("x", x, "y", y, "time", time, "delay", delay, "easetype", ease, "oncomplete", oncomplete, "oncompletetarget", target));
	}
	/// <summary>Stops the object's sprite animation and shows the named sprite.</summary>
	public void ChangeSprite(string name, string spriteName)
	{
		GameObject.Find(name).GetComponent<tk2dSpriteAnimator>().Stop();
		GameObject.Find(name).GetComponent<tk2dSprite>().SetSprite(spriteName);
	}
}
