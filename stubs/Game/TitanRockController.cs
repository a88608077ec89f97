/*
 * Stand-in for the game's TitanRockController: the three methods that src/Mdh looks up, with plain
 * bodies.
 */
using UnityEngine;

namespace RoR2;

public class TitanRockController : MonoBehaviour
{
    private void Start() { }
    private void FixedUpdate() => FixedUpdateServer();
    private void FixedUpdateServer() { }
}
