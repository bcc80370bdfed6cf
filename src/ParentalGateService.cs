using System;
using UnityEngine;

/// <summary>
/// The parental gate: a view that asks the adult a sum whose answer is new each time, and lets the
/// action through only on the right answer.
/// </summary>
public class ParentalGateService
{
    private readonly System.Random _random = new System.Random();
    private int _rightAnswer;
    private Action<bool> _onPassed;

    /// <summary>
    /// Opens the gate view with a new question; callback runs only when the answer is right.
    /// </summary>
    public void CreateUIView(Action<bool> callback)
    {
        int a = _random.Next(10, 50);
        int b = _random.Next(10, 50);
        _rightAnswer = a + b;
        _onPassed = callback;
        Debug.Log("Parental gate: how much is " + a + " + " + b + "?");
    }

    /// <summary>
    /// Closes the open view, and runs its callback when the answer is right.
    /// </summary>
    public void Answer(int answer)
    {
        Action<bool> onPassed = _onPassed;
        _onPassed = null;
        if (onPassed == null)
        {
            Debug.Log("Parental gate: no question is open");
            return;
        }
        bool passed = (answer == _rightAnswer);
        Debug.Log(passed ? "Parental gate: passed" : "Parental gate: wrong answer");
        if (passed)
        { onPassed(true); }
    }
}
