/*
 * JNI callback shape taking env, class and two handles; returns a handle.
 */
using System;

internal delegate IntPtr _JniMarshal_PPLL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
