// Stand-in for the 2DxFX "Shiny Reflect" sprite effect: a blank component (nothing is drawn).
using UnityEngine;

public class _2dxFX_Shiny_Reflect : MonoBehaviour
{
}
