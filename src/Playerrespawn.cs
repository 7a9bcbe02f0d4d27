/*
 * Moves the object named PlayerCar to the Respawn-tagged spawn point nearest to it. It is placed
 * one unit above that point and turned to the point's local rotation. Start gathers the points and
 * the car, and Respawn does the search and the move in one pass.
 */
using UnityEngine;

public class Playerrespawn : MonoBehaviour
{
    public GameObject[] spawnPoints;
    float currentMinDistance;
    float currentDistance;
    GameObject curentSpawnPoint;
    GameObject playerCar;
    Quaternion rotation;
    Vector3 respawnPosition;

    // Use this for initialization
    void Start()
    {
        // The inspector array must hold at least one element here, because it is read before the
        // tag search below replaces it.
        curentSpawnPoint = spawnPoints[0];
        playerCar = GameObject.Find("PlayerCar");
        spawnPoints = GameObject.FindGameObjectsWithTag("Respawn");
    }

    /// <summary>
    /// The car moves when the loop reaches its last index, so a single spawn point is used too.
    /// </summary>
    public void Respawn()
    {

        for (int i = 0; i < spawnPoints.Length; i++)
        {

            if (i == 0)
            {

                currentMinDistance = Vector3.Distance(spawnPoints[0].transform.position, playerCar.transform.position);
                curentSpawnPoint = spawnPoints[0];
            }
            else if (i > 0)
            {

                currentDistance = Vector3.Distance(spawnPoints[i].transform.position, playerCar.transform.position);



                // Only a strictly smaller distance wins, so ties keep the earlier point: with
                // distances 12, 5, 5 the second point is chosen.
                if (currentDistance < currentMinDistance)
                {

                    currentMinDistance = currentDistance;
                    curentSpawnPoint = spawnPoints[i];
                }
            }
            if (i == spawnPoints.Length - 1)
            {

                respawnPosition = new Vector3(curentSpawnPoint.transform.position.x, curentSpawnPoint.transform.position.y + 1f, curentSpawnPoint.transform.position.z);
                playerCar.transform.position = respawnPosition;
                // The rotation from LookAt is overwritten two lines later by the spawn point's
                // localRotation, which equals its world rotation only when it has no rotated
                // parent.
                playerCar.transform.LookAt(spawnPoints[i].transform);
                rotation = curentSpawnPoint.transform.localRotation;
                playerCar.transform.rotation = rotation;
            }
        }

    }

}
