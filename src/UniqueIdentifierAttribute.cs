/*
 * Empty Unity PropertyAttribute marker; it adds no data or behaviour.
 */
using UnityEngine;

public class UniqueIdentifierAttribute : PropertyAttribute
{
}
