/*
 * JNI callback shape taking env, class, a handle, then an int; returns void.
 */
using System;

internal delegate void _JniMarshal_PPLI_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1);
