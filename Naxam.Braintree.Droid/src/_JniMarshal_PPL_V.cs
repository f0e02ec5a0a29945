/*
 * JNI callback shape taking env, class and one object handle; returns void.
 */
using System;

internal delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
