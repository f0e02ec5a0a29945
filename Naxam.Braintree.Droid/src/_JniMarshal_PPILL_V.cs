/*
 * JNI callback shape taking env, class, an int and two handles; returns void.
 */
using System;

internal delegate void _JniMarshal_PPILL_V (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, IntPtr p2);
