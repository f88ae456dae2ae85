using UnityEngine;

/// <summary>
/// Draws a two-point line between the start and end transforms, refreshed each frame so the beam
/// follows them.
/// </summary>
public class laserScript : MonoBehaviour {

	public Transform startPoint;
	public Transform endPoint;
	private LineRenderer laserLine;
	
	// Use this for initialization
	void Start () {
        laserLine = GetComponentInChildren<LineRenderer>();
        laserLine.SetWidth(0.2F, 0.2F);
	}
	
	// Update is called once per frame
	void Update () {
        // Index 0 is the start point and index 1 the end point; the line holds exactly these two.
        laserLine.SetPosition(0, startPoint.position);
        laserLine.SetPosition(1, endPoint.position);
	}
}
