/*
 * When the base class calls OnBack, sends a pointer click to the serialized Button, as if the user
 * had tapped it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[RequireComponent(typeof(Button))]
public class NativeButtonController : AndroidNativeButton
{
    [SerializeField]
    Button button;

    protected override void OnBack()
    {
        // With no Button assigned, OnBack does nothing.
        if (button != null)
        {
            PointerEventData data = new PointerEventData(EventSystem.current);
            ExecuteEvents.Execute(button.gameObject, data, ExecuteEvents.pointerClickHandler);
        }
    }
}
