/*
 * JNI callback shape taking env and class pointers plus an int; returns void.
 */
using System;

internal delegate void _JniMarshal_PPI_V (IntPtr jnienv, IntPtr klass, int p0);
