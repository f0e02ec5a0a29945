/*
 * JNI callback shape taking only env and class pointers; returns a handle.
 */
using System;

internal delegate IntPtr _JniMarshal_PP_L (IntPtr jnienv, IntPtr klass);
