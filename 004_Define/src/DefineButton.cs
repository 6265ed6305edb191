/*
 * Button contract: implementers handle Unity pointer down, exit, click and enter, and expose four
 * settable UnityEvent properties for them.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using DG.Tweening;


public interface DefineButton :  IPointerDownHandler, IPointerExitHandler, IPointerClickHandler, IPointerEnterHandler{

    UnityEvent buttonEnter { get; set; }
    UnityEvent buttonDown { get; set; }
    UnityEvent buttonExit { get; set; }
    UnityEvent buttonClick { get; set; }
}
