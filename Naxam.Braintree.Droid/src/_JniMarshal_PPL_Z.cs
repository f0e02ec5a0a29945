/*
 * JNI callback shape taking env, class and one handle; returns a bool.
 */
using System;

internal delegate bool _JniMarshal_PPL_Z (IntPtr jnienv, IntPtr klass, IntPtr p0);
