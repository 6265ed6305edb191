/*
 * An invisible Graphic that still takes pointer events. It clears its mesh and empties the enable,
 * disable and dirty hooks, so it works as a hit area without drawing. Pointer enter, down, exit
 * and click forward to four UnityEvents created in Awake, so listeners can be added only after
 * Awake.
 */
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;

public class NoDrawingButton : Graphic, DefineButton
{
    public UnityEvent buttonEnter { get; set; }
    public UnityEvent buttonDown { get; set; }
    public UnityEvent buttonExit { get; set; }
    public UnityEvent buttonClick { get; set; }

    protected override void Awake()
    {
        base.Awake();

        buttonEnter = new UnityEvent();
        buttonDown = new UnityEvent();
        buttonExit = new UnityEvent();
        buttonClick = new UnityEvent();

        // OnEnable is emptied below, so the base class's canvas registration never happens there.
        // Registering here lets UI raycasts find this graphic, but only if a canvas is found at
        // Awake.
        if (canvas != null)
        {
            GraphicRegistry.RegisterGraphicForCanvas(canvas, this);
        }
    }

    protected override void Start()
    {
        base.Start();
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (buttonClick != null)
        {
            buttonClick.Invoke();
        }
    }

    /// <summary>
    /// With these hooks empty, toggling the object neither registers nor unregisters it and never
    /// triggers rebuilds.
    /// </summary>
    protected override void OnEnable() { }
    protected override void OnDisable() { }
    public override void SetMaterialDirty() { }
    public override void SetVerticesDirty() { }
    protected override void OnPopulateMesh(VertexHelper vh)
    {
        // Emits no vertices, so nothing is rendered while the rect can still be hit.
        vh.Clear();
    }


    public void OnPointerEnter(PointerEventData eventData)
    {
        if(buttonEnter != null)
        {
            buttonEnter.Invoke();
        }
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        if (buttonExit != null)
        {
            buttonExit.Invoke();
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (buttonDown != null)
        {
            buttonDown.Invoke();
        }
    }
}
