using Assets._Scripts.Entities;
using Assets._Scripts.Entities.Fucntions;
using Assets._Scripts.Extentions;
using UnityEngine;
using UnityEngine.UI;
using uFrame.Kernel;

public interface IButton
{
    void startAction();
}
