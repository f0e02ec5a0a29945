/*
 * JNI callback shape taking env, class and two object handles; returns void.
 */
using System;

internal delegate void _JniMarshal_PPLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
