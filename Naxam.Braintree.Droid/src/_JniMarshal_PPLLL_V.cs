/*
 * JNI callback shape taking env, class and three object handles; returns void.
 */
using System;

internal delegate void _JniMarshal_PPLLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2);
