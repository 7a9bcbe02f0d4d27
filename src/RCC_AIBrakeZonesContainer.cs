/*
 * In the editor, draws each listed brake zone as a quarter-transparent red box the size of its
 * BoxCollider, in the zone's local space.
 */
using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("BoneCracker Games/Realistic Car Controller/AI/RCC AI Brake Zones Container")]
public class RCC_AIBrakeZonesContainer : MonoBehaviour {

    public List<Transform> brakeZones = new List<Transform>();

    void OnDrawGizmos(){

        for (int i = 0; i < brakeZones.Count; i++) {

            Gizmos.matrix = brakeZones [i].transform.localToWorldMatrix;
            Gizmos.color = new Color (1f, 0f, 0f, 0.25f);
            // Each listed transform needs a BoxCollider. The cube sits at the local origin, so the
            // collider's center offset is not shown.
            Vector3 gizmoSize = brakeZones [i].GetComponent<BoxCollider> ().size;
            Gizmos.DrawCube (Vector3.zero, gizmoSize);

        }

    }

}
