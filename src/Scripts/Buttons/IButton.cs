/*
 * Contract for clickable components: each one runs its single action through startAction.
 */
using Assets._Scripts.Entities;
using UnityEngine;
using UnityEngine.UI;
using uFrame.Kernel;

public interface IButton
{
    void startAction();
}
