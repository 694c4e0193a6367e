/*
 * Owns a 128-byte native block obtained from Module1.@new and exposed as OdGeMatrix3d*. Dispose or
 * the finalizer frees it with the same size and nulls the pointer, so it is freed at most once and
 * DWGMatrix returns null afterwards.
 */
using System;

namespace CADConnect.DWGdirect
{

    public class Matrix_DWG : IDisposable
    {
        unsafe OdGeMatrix3d* dwgMatrix;

        public unsafe OdGeMatrix3d* DWGMatrix
        {
            get
            {
                return dwgMatrix;
            }
        }

        public unsafe Matrix_DWG()
        {
            dwgMatrix = (OdGeMatrix3d*)Module1.@new(128uL);
        }

        ~Matrix_DWG()
        {
            Dispose(false);
        }

        unsafe void ReleaseMatrix()
        {
            OdGeMatrix3d* matrix = dwgMatrix;
            if (matrix != null)
            {
                Module1.delete(matrix, 128uL);
                dwgMatrix = null;
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            ReleaseMatrix();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
