/*
 * Lays a fixed number of stitch sprites along a circular arc between two transforms and turns each
 * one to follow the curve. Awake creates StitchCount sprites once, as children of this object.
 * UpdatePositions, which can also be run from the context menu, only moves those existing sprites,
 * so it must run after Awake and again whenever From or To move.
 */
using UnityEngine;
using System.Collections.Generic;
using Selravex;
using Selravex.UI;
using Selravex.Utils;

public class StitchDrawer : MonoBehaviour
{
    [SerializeField]
    private GameObject StitchPrefab;
    [SerializeField]
    private int StitchCount;
    public Transform From;
    public Transform To;
    [Range(0, 360)]
    public float AngleSector = 180;

    private List<SelravexUISprite> _stitches = new List<SelravexUISprite>();

    private void Awake()
    {
        for (int i = 0; i < StitchCount; i++)
        {
            SelravexUISprite stitch = SelravexUtils.AddChild<SelravexUISprite>(gameObject, GlobalVars.StitchPath);
            _stitches.Add(stitch);
        }
    }

    [ContextMenu("Execute")]
    public void UpdatePositions()
    {
        Vector3 p1 = transform.InverseTransformPoint(From.position);
        // Both endpoints are converted into this object's local space, and the end point is
        // shifted by a fixed local offset before the arc is built.
        Vector3 p2 = transform.InverseTransformPoint(To.position) + new Vector3(-150, 50);
        // Utils.Center gives the arc centre from the two endpoints and AngleSector, and the radius
        // is measured to the first endpoint.
        Vector3 center = Utils.Center(p1, p2, AngleSector);
        float radius = (center - p1).magnitude;
        float startAngle = Mathf.Atan2(p1.y - center.y, p1.x - center.x);
        float endAngle = Mathf.Atan2(p2.y - center.y, p2.x - center.x);
        for (int i = 0; i < _stitches.Count; i++)
        {
            SelravexUISprite stitch = _stitches[i];
            // The fraction (i + 1) / Count skips the start point and lands the last stitch exactly
            // on endAngle, so four stitches sit at 0.25, 0.5, 0.75 and 1 of the sweep.
            float angle = Mathf.Lerp(startAngle, endAngle, (i + 1) / (float)_stitches.Count);
            Vector3 pos = new Vector3(center.x + radius * Mathf.Cos(angle), center.y + radius * Mathf.Sin(angle));
            // This is the radius vector turned 90 degrees, which is the circle's tangent at pos.
            Vector3 sideVector = new Vector3(center.y - pos.y, pos.x - center.x);
            // Vector3.Angle is unsigned (0 to 180), so the reference axis changes from right to
            // left once the arc angle is past 90 degrees.
            stitch.transform.localEulerAngles = new Vector3(0, 0, Vector3.Angle(angle > Mathf.PI / 2 ? Vector3.left : Vector3.right, sideVector));
            stitch.transform.localPosition = pos;
        }
    }
}
