/*
 * Before each cull, bends the camera's projection so its near clip plane becomes a horizontal
 * plane through plane.position. Rows of the matrix are rewritten from a camera-space plane.
 */
using UnityEngine;
[System.Serializable]
    public class ObliqueNear : MonoBehaviour{
	 public Transform plane;
	 
	 public virtual Matrix4x4 CalculateObliqueMatrix(Matrix4x4 projection, Vector4 clipPlane)
    {
        // q is the clip-space corner opposite the plane, carried back to camera space by the
        // inverse projection.
        Vector4 q = projection.inverse * new Vector4(
            Mathf.Sign(clipPlane.x),
            Mathf.Sign(clipPlane.y),
            1.0F,
            1.0F
        );
        // Scales the plane so its dot with q is 2, which keeps that corner on the far plane.
        Vector4 c = clipPlane * (2.0F / (Vector4.Dot (clipPlane, q)));
        // third row = clip plane - fourth row
        projection[2] = c.x - projection[3];
        projection[6] = c.y - projection[7];
        projection[10] = c.z - projection[11];
        projection[14] = c.w - projection[15];

        return projection;
    }

    public virtual void  OnPreCull (){
            Matrix4x4 projection = this.GetComponent<Camera>().projectionMatrix;
            Matrix4x4 viewMat = this.GetComponent<Camera>().worldToCameraMatrix;
            Vector3   pos = viewMat.MultiplyPoint(plane.position);
            Vector3  normal = viewMat.MultiplyVector(-Vector3.up) ;
            normal.Normalize();
            // Stored as normal and d = -dot(normal, pos), so points on the plane give zero.
            Vector4   clipPlane = new Vector4(normal.x, normal.y, normal.z, -Vector3.Dot(normal, pos));
            this.GetComponent<Camera>().projectionMatrix = CalculateObliqueMatrix(projection, clipPlane);
    }

    public virtual void  Main (){
    }
}
