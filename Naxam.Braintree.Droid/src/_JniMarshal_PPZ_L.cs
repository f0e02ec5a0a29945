/*
 * JNI callback shape taking env, class and a bool; returns a handle.
 */
using System;

internal delegate IntPtr _JniMarshal_PPZ_L (IntPtr jnienv, IntPtr klass, bool p0);
