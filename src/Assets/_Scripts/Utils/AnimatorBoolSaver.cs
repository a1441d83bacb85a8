/*
 * Remembers every bool passed through SetBool and writes them all back to the Animator each time
 * the object is enabled. This way the animator gets its stored values again after reactivation.
 * Values set before Awake are kept and applied at the first OnEnable.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Assets._Scripts.Utils
{
    public class AnimatorBoolSaver : MonoBehaviour
    {
        private Animator _animator;
        /// <summary>
        /// Keyed by parameter name, so setting the same name again overwrites the stored value.
        /// </summary>
        private Dictionary<string, bool> _boolValues = new Dictionary<string, bool>();

        public void SetBool(string boolName, bool value)
        {
            // Сохраняем значение
            _boolValues[boolName] = value;

            // Если аниматор уже инициализирован, сразу устанавливаем
            if (_animator != null)
            {
                _animator.SetBool(boolName, value);
            }
        }

        /// <summary>
        /// Awake runs before the first OnEnable, so the animator is found in time for the first
        /// restore.
        /// </summary>
        private void Awake()
        {
            _animator = GetComponent<Animator>();
        }

        private void OnEnable()
        {
            // При включении объекта восстанавливаем все сохраненные параметры
            if (_animator != null)
            {
                foreach (var pair in _boolValues)
                {
                    _animator.SetBool(pair.Key, pair.Value);
                }
            }
        }
    }
}
