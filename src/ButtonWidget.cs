using System;
using UnityEngine;

/// <summary>
/// A button: a tap runs DoTouch unless DoBreakTouch returns true.
/// </summary>
public class ButtonWidget : MonoBehaviour
{
    [Serializable]
    public class WidgetSettings
    {
        /// <summary>
        /// The touch goes through the parental gate.
        /// </summary>
        public bool parentalGate;
        public bool canExecute = true;
    }

    public WidgetSettings widgetSettings = new WidgetSettings();

    protected virtual void DoAwake() { }

    protected virtual void DoStart() { }

    protected virtual bool DoBreakTouch() { return false; }

    protected virtual void DoTouch() { }

    protected virtual void DoDestroy() { }

    private void Awake()
    {
        DoAwake();
    }

    private void Start()
    {
        DoStart();
    }

    private void OnMouseUpAsButton()
    {
        if (!DoBreakTouch())
        { DoTouch(); }
    }

    private void OnDestroy()
    {
        DoDestroy();
    }
}
