/*
 * A Unity component whose only member is a private flag starting true.
 */
using Bellalin.Common.Models.Utilities;
using UnityEngine;

public class ForegrounderPlugin : MonoBehaviour
{


    private bool first = true;
}
