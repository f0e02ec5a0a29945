/*
 * JNI callback shape taking env, class and one handle; returns a handle.
 */
using System;

internal delegate IntPtr _JniMarshal_PPL_L (IntPtr jnienv, IntPtr klass, IntPtr p0);
