/*
 * Destroys its object on touching any non-trigger collider; overlaps with triggers leave it alive.
 */
using UnityEngine;

public class onTrigger : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D col) {
        if (!col.isTrigger) {
            Destroy(gameObject);
        }
    }
}
