/*
 * Reasons a click can fail: invalid or unrecognized URI, age gate, internal.
 */
using UnityEngine;

namespace ChartboostSDK
{
    public enum CBClickError
    {
        UriInvalid,
        UriUnrecognized,
        AgeGateFailure,
        Internal
    };
}
