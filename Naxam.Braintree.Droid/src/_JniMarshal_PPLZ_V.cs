/*
 * JNI callback shape taking env, class, a handle and a bool; returns void.
 */
using System;

internal delegate void _JniMarshal_PPLZ_V (IntPtr jnienv, IntPtr klass, IntPtr p0, bool p1);
